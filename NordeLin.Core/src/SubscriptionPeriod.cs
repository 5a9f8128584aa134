/*
 * Plain holder for one subscription option: an identifier, price text and period.
 */
namespace NordeLin.Core
{
    public class SubscriptionPeriod
    {
        public string Identifier { get; set; }
        public string Price { get; set; }
        public SubscriptionProductPeriod Period { get; set; }
    }
}
