/*
 * View item with a subscription's name, price, camera count and type; price and count are stored
 * as strings.
 */
namespace NordeLin.Core
{
    public class MySubscriptionViewItem : IViewItem
    {
        public string SubscriptionName { get; set; }
        public string SubscriptionPrice { get; set; }
        public string CameraCount { get; set; }
        public SubscriptionType type { get; set; }
    }
}
