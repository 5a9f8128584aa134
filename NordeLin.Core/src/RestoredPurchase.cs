/*
 * Holds a restored purchase's token, product id and subscription type as plain settable
 * properties.
 */
using NordeLin.Core.Enums;

namespace NordeLin.Core
{
    public class RestoredPurchase
    {
        public string PurchaseToken { get; set; }
        public string ProductId { get; set; }
        public SubscriptionType SubscriptionType { get; set; }
    }
}
