using System;
using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// A camera automation rule: on from StartTime to EndTime on each of its weekdays. An EndTime
    /// before the StartTime runs over midnight into the next day.
    /// </summary>
    public class Rule
    {
        public string RuleId { get; set; }

        public bool IsActive { get; set; }

        public TimeOfDay StartTime { get; set; }

        public TimeOfDay EndTime { get; set; }

        public List<DayOfWeek> Weekdays { get; set; }
    }
}
