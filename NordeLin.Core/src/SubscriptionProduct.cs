/*
 * Groups a subscription type and detail text with a list of SubscriptionPeriod entries; no member
 * carries JSON attributes.
 */
using System.Collections.Generic;

namespace NordeLin.Core
{
    public class SubscriptionProduct
    {
        public SubscriptionType SubscriptionType { get; set; }
        public string SubscriptionDetail { get; set; }
        public IList<SubscriptionPeriod> SubscriptionPeriods { get; set; }
    }
}
