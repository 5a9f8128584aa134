/*
 * Syncs a list of camera view items with a freshly fetched camera list using the generic list
 * updater. New cameras become view items built with the given subscription types. Cameras whose Id
 * already has a view item just replace that item's Camera. The list is then reordered to follow
 * the order of the new list.
 */
using System.Collections.Generic;

namespace NordeLin.Core
{
    public static class CameraListExtensionMethods
    {
        public static void UpdateFromNewCameraList(this IList<CameraListViewItem> existingViewItems, IList<Camera> newCameras, IList<string> subscriptionType = null)
        {
            existingViewItems.UpdateFromNewItemList<CameraListViewItem, Camera>(
                newCameras,
                camera => new CameraListViewItem(camera, subscriptionType),
                (cameraListViewItem, camera) => cameraListViewItem.Camera = camera,
                true
            );
        }
    }
}
