/*
 * Wraps one camera as a row of the widget list and records, when the row is built, which controls
 * the row can use and which state each control shows. FromCamera derives all six flags from the
 * camera. Equality, hashing and ordering all defer to the wrapped camera, so two rows for equal
 * cameras match even when their flags differ.
 */
using System;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    public class WidgetCameraListItem : IComparable
    {
        /// <summary>
        /// Equals, GetHashCode and CompareTo dereference this camera, so it must be set before an
        /// item is compared or hashed.
        /// </summary>
        public NordeLin.Core.Camera Camera
        {
            get;
            set;
        }

        // On/Off image
        public bool IsCameraEnabled
        {
            get;
            set;
        }

        public bool IsCameraOn
        {
            get;
            set;
        }

        // Notification On/Off image
        public bool IsNotificationEnabled
        {
            get;
            set;
        }

        public bool IsNotificationOn
        {
            get;
            set;
        }

        // Light On/Off image
        public bool IsLightEnabled
        {
            get;
            set;
        }

        public bool IsLightOn
        {
            get;
            set;
        }

        /// <summary>
        /// The flags are computed once, so a later change to the camera needs a new item. A camera
        /// shared with the user has its power control disabled even when it is presumably online,
        /// while its notification control stays enabled. The light control needs both light support
        /// and the online check.
        /// </summary>
        public static WidgetCameraListItem FromCamera(Camera camera)
        {
            return new WidgetCameraListItem
            {
                Camera = camera,
                IsCameraEnabled = camera.IsPresumablyOnline() && !camera.IsCameraBeingSharedWithMe,
                IsCameraOn = camera.Enabled,
                IsNotificationEnabled = camera.IsPresumablyOnline(),
                IsNotificationOn = camera.AreNotificationsEnabled,
                IsLightEnabled = camera.IsLightSupported() && camera.IsPresumablyOnline(),
                IsLightOn = camera.CameraLighting.IsFrontLightOn
            };
        }

        /// <summary>
        /// An argument that is not an item, null included, yields -1.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is WidgetCameraListItem)
            {
                var item = (WidgetCameraListItem)obj;
                return Camera.CompareTo(item.Camera);
            }
            return -1;
        }

        public override bool Equals(object obj)
        {
            var item = obj as WidgetCameraListItem;
            return item != null && Camera.Equals(item.Camera);
        }

        public override int GetHashCode()
        {
            return Camera.GetHashCode();
        }
    }
}
