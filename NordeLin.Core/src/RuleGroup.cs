using System;
using System.Collections.Generic;
using System.Linq;

namespace NordeLin.Core
{
    /// <summary>
    /// The rules of one weekday, each lying within that day.
    /// </summary>
    public class RuleGroup
    {
        private readonly List<Rule> _rules = new List<Rule>();

        public RuleGroup(DayOfWeek key)
        {
            Key = key;
        }

        public DayOfWeek Key { get; }

        public void Add(Rule rule)
        {
            _rules.Add(rule);
        }

        /// <summary>
        /// The start (on) and end (off) times of all rules of the day in clock order. At equal
        /// times an on comes before an off, so rules that touch or overlap read as one stretch.
        /// </summary>
        public IList<Time> StartEndTimesSortedByStartTime()
        {
            return _rules.SelectMany(rule => new[]
                {
                    new Time { Weekday = Key, IsOn = true, Value = rule.StartTime },
                    new Time { Weekday = Key, IsOn = false, Value = rule.EndTime }
                })
                .OrderBy(time => time.Value)
                .ThenBy(time => !time.IsOn)
                .ToList();
        }

        public class Time
        {
            public DayOfWeek Weekday { get; set; }

            public bool IsOn { get; set; }

            public TimeOfDay Value { get; set; }
        }
    }
}
