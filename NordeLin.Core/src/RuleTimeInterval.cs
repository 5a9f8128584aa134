using System;

namespace NordeLin.Core
{
    /// <summary>
    /// One on/off stretch of a weekday, as RulesDataService.GetRulesSortedByDay computes it.
    /// </summary>
    public class RuleTimeInterval
    {
        public DayOfWeek Weekday { get; set; }

        public TimeOfDay OnTime { get; set; }

        public TimeOfDay OffTime { get; set; }
    }
}
