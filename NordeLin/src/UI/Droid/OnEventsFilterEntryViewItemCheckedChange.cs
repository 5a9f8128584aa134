/*
 * Listener that passes a checked change on a filter entry's compound button to the entry's click
 * command, with the entry itself as the parameter.
 */
using System;
using Android.Widget;
using NordeLin.Core;

namespace NordeLin.UI.Droid {
    internal class OnEventsFilterEntryViewItemCheckedChange : Java.Lang.Object, CompoundButton.IOnCheckedChangeListener {
        readonly BaseEventsFilterEntryViewItem _item;

        public OnEventsFilterEntryViewItemCheckedChange(BaseEventsFilterEntryViewItem item) {
            _item = item;
        }

        public void OnCheckedChanged(CompoundButton buttonView, bool isChecked) {
            // The command runs only when the new checked state differs from IsSelected. A change
            // that only matches the item's current state does not fire it again.
            if (_item.IsSelected != isChecked) {
                _item.ViewItemClickedCommand.Execute(_item);
            }
        }
    }
}
