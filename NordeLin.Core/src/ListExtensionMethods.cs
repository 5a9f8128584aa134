using System;
using System.Collections.Generic;
using System.Linq;

namespace NordeLin.Core
{
    public static class ListExtensionMethods
    {
        /// <summary>
        /// Only IIdentifiable models are synced; other models are dropped silently. Ids are matched
        /// with ==, so reference types need value equality.
        /// </summary>
        public static void UpdateFromNewItemList<TViewItem, TModel>(
            this IList<TViewItem> existingViewItems,
            IList<TModel> newModelObjects,
            Func<TModel, TViewItem> createViewItemCallback,
            Action<TViewItem, TModel> updateViewItemCallback,
            bool applyNewSortOrder)
        {
            var newModelObjectsIdentifiables = newModelObjects.Where(m => m is IIdentifiable).Cast<IIdentifiable>().ToList();
            var newModelObjectIds = newModelObjectsIdentifiables.Select(m => m.Id).ToList();

            // Remove all xxxViewItem entities from the list that no longer exist upstream.
            for (var i = existingViewItems.Count - 1; i >= 0; i--)
            {
                // Existing items that are not IIdentifiable are removed too, so later casts are
                // safe.
                if (!(existingViewItems[i] is IIdentifiable item) || !newModelObjectIds.Contains(item.Id))
                {
                    existingViewItems.RemoveAt(i);
                }
            }

            if (applyNewSortOrder)
            {
                // After removal every remaining id is in the new list, so IndexOf never returns -1
                // here.
                existingViewItems.SlowStableInPlaceSort(
                    (x, y) => newModelObjectIds.IndexOf((x as IIdentifiable).Id) - newModelObjectIds.IndexOf((y as IIdentifiable).Id)
                );
            }

            // Iterate through the upstream object collection
            for (var i = 0; i < newModelObjectsIdentifiables.Count; i++)
            {
                // Survivors are in new order, so walking by index inserts each new item before the
                // first survivor that follows it.
                if (i < existingViewItems.Count)
                {
                    // An xxxViewItem entity already exists in that position, but check to see if it's the same ID
                    if ((existingViewItems[i] as IIdentifiable).Id == newModelObjectsIdentifiables[i].Id)
                    {
                        // The same ID, so just update the stored data on the view item.
                        updateViewItemCallback.Invoke(existingViewItems[i], (TModel)newModelObjectsIdentifiables[i]);
                    }
                    else
                    {
                        // A different ID, so we must have a new item - just drop it in place.
                        var viewItem = createViewItemCallback.Invoke((TModel)newModelObjectsIdentifiables[i]);
                        // Insert shifts survivors right so the next index meets them again.
                        existingViewItems.Insert(i, viewItem);
                    }
                }
                else
                {
                    // We have reached past the end of the current list, so just add the new one at the end.
                    var viewItem = createViewItemCallback.Invoke((TModel)newModelObjectsIdentifiables[i]);
                    existingViewItems.Add(viewItem);
                }
            }
        }

        public static bool IsNullOrEmpty<T>(this IList<T> list)
        {
            // Null counts as empty.
            return list == null || list.Count == 0;
        }
    }
}
