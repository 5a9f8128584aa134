/*
 * View item holding only a title string, usable wherever an IViewItem is expected.
 */
namespace NordeLin.Core
{
    public class MoreSubscriptionViewItem : IViewItem
    {
        public string Title { get; set; }
    }
}
