/*
 * Derives from Exception directly, so it has no alert strings, only CameraId.
 */
using System;

namespace NordeLin.Core
{
	public class OfflineCameraException : Exception
	{
		public OfflineCameraException(string cameraId)
		{
			CameraId = cameraId;
		}


		public string CameraId { get; private set; }
	}
}
