/*
 * Flat price record for one product: a name, a currency string, and four float prices split by
 * One/All and monthly/yearly.
 */
namespace NordeLin.Core
{
    public class SubscriptionProductInfo
    {
        public string ProductID { get; set; }
        public string SubscriptionName { get; set; }
        public float OneMonthlyPrice { get; set; }
        public float OneYearlyPrice { get; set; }
        public float AllMonthlyPrice { get; set; }
        public float AllYearlyPrice { get; set; }
        public string Currency { get; set; }
    }
}
