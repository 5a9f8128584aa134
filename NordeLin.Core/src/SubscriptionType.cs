namespace NordeLin.Core
{
    /// <summary>
    /// The enums of subscriptions and purchases.
    /// </summary>
    public enum SubscriptionType
    {
    }

    public enum SubscriptionProductPeriod
    {
    }

    public enum UserPurchaseStatus
    {
    }
}
