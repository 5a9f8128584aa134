using System;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    /// <summary>
    /// A camera of the user's account, as the backend reports it. Two instances with the same
    /// CameraId stand for the same camera.
    /// </summary>
    public class Camera : IIdentifiable, IComparable<Camera>
    {
        public enum HWVersion
        {
            INDOOR,
            OUTDOOR,
            HW_2_0
        }

        public string CameraId { get; set; }

        public string Title { get; set; }

        string IIdentifiable.Id => CameraId;

        public HWVersion HardwareVersion { get; set; }

        public CameraLighting CameraLighting { get; set; }

        /// <summary>
        /// False while the camera is switched off.
        /// </summary>
        public bool Enabled { get; set; }

        public bool AreNotificationsEnabled { get; set; }

        /// <summary>
        /// True for a camera another user shares with this one; it cannot be switched on or off.
        /// </summary>
        public bool IsCameraBeingSharedWithMe { get; set; }

        /// <summary>
        /// The connection state last reported for the camera.
        /// </summary>
        public bool IsOnline { get; set; }

        /// <summary>
        /// Only the indoor camera has no light of its own.
        /// </summary>
        public bool IsLightSupported() => HardwareVersion != HWVersion.INDOOR;

        public bool IsPresumablyOnline() => IsOnline;

        public string GetStatusString()
        {
            if (!IsPresumablyOnline())
            {
                return NMResources.GetString("camera_status_offline");
            }

            return NMResources.GetString(Enabled ? "camera_status_on" : "camera_status_off");
        }

        public int CompareTo(Camera other) => other == null ? 1 : string.CompareOrdinal(CameraId, other.CameraId);

        public override bool Equals(object obj) => obj is Camera camera && camera.CameraId == CameraId;

        public override int GetHashCode() => CameraId?.GetHashCode() ?? 0;
    }
}
