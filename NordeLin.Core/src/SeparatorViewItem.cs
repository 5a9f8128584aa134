/*
 * Separator view item with a factory that builds a notification-header section whose only item is
 * a new separator.
 */
using System.Collections.Generic;
using QuasaDex.Core;
using QuasaDex.Core.Core;
using QuasaDex.Notifications.Core;
namespace NordeLin.Core
{
    public class SeparatorViewItem : IViewItem
    {
        public static NMListSectionViewItem<IViewItem, NotificationHeaderViewItem> CreateSectionWithSeparator()
        {
            return new NMListSectionViewItem<IViewItem, NotificationHeaderViewItem>() { Items = new List<IViewItem> { new SeparatorViewItem() } };
        }
    }
}
