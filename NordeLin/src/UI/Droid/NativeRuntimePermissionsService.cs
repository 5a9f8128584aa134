/*
 * Checks and requests Android runtime permissions against the current top activity and routes the
 * system's answers back to callers by request code. A request whose permissions are all granted
 * answers at once. Otherwise, a pending entry keyed by request code holds the check result and
 * every callback, and only the denied permissions go to the system. OnRequestPermissionsResult
 * must then be called with the system's answer to update that entry, invoke all its callbacks and
 * drop the entry. The Task overload wraps the callback form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using NordeLin.Core;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using System.Threading.Tasks;

namespace NordeLin.UI.Droid
{
	public class NativeRuntimePermissionsService : INativeRuntimePermissionsService
	{
		#region Constructors

		public NativeRuntimePermissionsService()
		{
			_requests = new Dictionary<int, PermissionInfo>();
		}

		#endregion // Constructors

		#region Private Properties

		/// <summary>
		/// Resolved on every access rather than cached, so each use sees whichever activity is on
		/// top at that moment.
		/// </summary>
		Activity CurrentActivity => Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

		#endregion // Private Properties

		#region INativeRuntimePermissionsService implementation

		public PermissionResponse CheckPermissions(string[] permissions)
		{
			var response = new PermissionResponse();

			foreach (var permission in permissions)
			{
				var hasPermission = ContextCompat.CheckSelfPermission(CurrentActivity, permission) == Android.Content.PM.Permission.Granted;
				response.PermissionResults.Add(new PermissionResult(permission, hasPermission));
			}

			return response;
		}

		/// <summary>
		/// The task completes when the callback runs.
		/// </summary>
		public Task<PermissionResponse> RequestPermissions(int requestCode, string[] permissions)
		{
			var permissionTaskCompletionSource = new TaskCompletionSource<PermissionResponse>();
			RequestPermissions(requestCode, permissions, response =>
			{
				permissionTaskCompletionSource.SetResult(response);
			});
			return permissionTaskCompletionSource.Task;
		}

		public void RequestPermissions(int requestCode, string[] permissions, Action<PermissionResponse> action)
		{
			// Nothing is requested when there is no usable activity or the permission list is null:
			// the action hears each permission as not granted.
			if (CurrentActivity == null || CurrentActivity.IsFinishing || permissions == null)
			{
				var notRequested = new PermissionResponse();
				notRequested.PermissionResults.AddRange((permissions ?? new string[0]).Select(permission => new PermissionResult(permission, false)));
				action?.Invoke(notRequested);
				return;
			}

			var response = CheckPermissions(permissions);

			if (response.IsAllGranted)
			{
				action?.Invoke(response);
			}
			else
			{
				// Repeated calls with the same request code share one entry, so only the first
				// call's check result is stored and updated. A later call adds its action, and
				// every queued action receives that stored result.
				if (!_requests.TryGetValue(requestCode, out var info))
				{
					info = new PermissionInfo(response);
					_requests.Add(requestCode, info);
				}
				info.ResponseActions.Add(action);

				// Only denied permissions are asked for, so granted ones keep their true result in
				// the stored response.
				var deniedPermissions = new List<string>(response.DeniedPermissions);
				ActivityCompat.RequestPermissions(CurrentActivity, deniedPermissions.ToArray(), requestCode);
			}
		}

		public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
		{
			if (_requests.ContainsKey(requestCode))
			{
				var info = _requests[requestCode];
				if (info != null)
				{
					// Answers are matched to the stored results by permission name, and names not
					// in the stored response are ignored. For example, asking for A and B with A
					// already granted sends only B; B's answer updates B, and A stays true.
					for (int i = 0; i < permissions.Count(); i++)
					{
						var permission = permissions[i];
						var isGranted = grantResults[i] == Android.Content.PM.Permission.Granted;

						var result = info.Response.PermissionResults.Where(x => x.PermissionName.Equals(permission)).FirstOrDefault();
						if (result != null)
						{
							result.IsGranted = isGranted;
						}
					}

					info.ResponseActions.ForEach(action =>
					{
						action?.Invoke(info.Response);
					});
				}

				// Once the entry is removed, a second result for the same code finds nothing and
				// does nothing.
				CancelByRequestCode(requestCode);
			}
		}

		public void CancelByRequestCode(int requestCode)
		{
			if (_requests != null && _requests.ContainsKey(requestCode))
			{
				_requests.Remove(requestCode);
			}
		}

		public void CancelAll()
		{
			_requests?.Clear();
		}

		#endregion // INativeRuntimePermissionsService implementation

		#region Private Properties
		class PermissionInfo
		{
			public PermissionResponse Response { get; private set; }

			public List<Action<PermissionResponse>> ResponseActions { get; private set; }

			public PermissionInfo(PermissionResponse response)
			{
				Response = response;
				ResponseActions = new List<Action<PermissionResponse>>();
			}
		}

		IDictionary<int, PermissionInfo> _requests;
		#endregion // Private Properties
	}
}
