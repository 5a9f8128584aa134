/*
 * Click listener that runs a filter entry's click command, with the entry as parameter, on every
 * tap. It does not check the entry's current selection.
 */
using System;
using Android.Views;
using NordeLin.Core;

namespace NordeLin.UI.Droid {
    internal class OnEventsFilterEntryViewItemClick : Java.Lang.Object, View.IOnClickListener {
        readonly BaseEventsFilterEntryViewItem _item;

        public OnEventsFilterEntryViewItemClick(BaseEventsFilterEntryViewItem item) {
            _item = item;
        }

        public void OnClick(View v) {
            _item.ViewItemClickedCommand.Execute(_item);
        }
    }
}
