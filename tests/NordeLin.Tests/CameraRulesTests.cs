/*
 * Checks how the rules data service turns a camera's weekly rules into sorted on/off intervals per
 * day. ParseRule builds a Rule from short text and uses that text as RuleId. Intervals formats the
 * output as "Day HH:MM-HH:MM" joined by " | ", adding seconds only when they are nonzero.
 * Overnight rules split at midnight into a part ending 23:59:59 and a part starting 00:00 the next
 * day. Overlapping or touching rules on one day merge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform;
using NordeLin.Core;
using Xunit;

namespace NordeLin.Tests
{
    public class CameraRulesTests
    {
        private static readonly Camera FrontDoor = new Camera { CameraId = "cam-1" };

        /// <summary>"Mon,Tue 08:00-10:00", active unless it ends in " off".</summary>
        private static Rule ParseRule(string text)
        {
            var parts = text.Split(' ');
            // Each time becomes an int array of its colon-separated parts; an end time may carry
            // seconds as a third part.
            var times = parts[1].Split('-').Select(t => t.Split(':').Select(int.Parse).ToArray()).ToArray();
            return new Rule
            {
                RuleId = text,
                IsActive = parts.Length == 2,
                Weekdays = parts[0].Split(',').Select(d => Enum.GetValues<DayOfWeek>().First(w => w.ToString().StartsWith(d))).ToList(),
                StartTime = new TimeOfDay(times[0][0], times[0][1], 0),
                EndTime = new TimeOfDay(times[1][0], times[1][1], times[1].Length > 2 ? times[1][2] : 0)
            };
        }

        private static string Time(TimeOfDay t) => t.Seconds == 0 ? $"{t.Hours:00}:{t.Minutes:00}" : $"{t.Hours:00}:{t.Minutes:00}:{t.Seconds:00}";

        private static string Intervals(IRulesDataService rules, bool onlyActiveRules = false) =>
            string.Join(" | ", rules.GetRulesSortedByDay(FrontDoor, onlyActiveRules).Select(i => $"{i.Weekday} {Time(i.OnTime)}-{Time(i.OffTime)}"));

        [Fact]
        public void ACamerasActiveRulesBecomeWeeklyOnOffIntervals()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                var rules = Mvx.Resolve<IRulesDataService>();
                // A camera with no entry in CameraRules gives an empty list.
                Assert.Empty(rules.GetRulesSortedByDay(FrontDoor));

                rules.CameraRules[FrontDoor.CameraId] = new List<Rule> { ParseRule("Tue,Mon 08:00-10:00"), ParseRule("Wed 12:00-13:00 off") };

                // "Tue,Mon" comes back as Monday then Tuesday, so the output is sorted by weekday
                // rather than by input order; inactive rules appear only without the filter.
                Assert.Equal("Monday 08:00-10:00 | Tuesday 08:00-10:00", Intervals(rules, onlyActiveRules: true));
                Assert.Equal("Monday 08:00-10:00 | Tuesday 08:00-10:00 | Wednesday 12:00-13:00", Intervals(rules));
                Assert.Equal("Wed 12:00-13:00 off", rules.GetRule(FrontDoor, "Wed 12:00-13:00 off").RuleId);
            }
        }

        /// <summary>
        /// Sunday 22:00-06:00 wraps into Monday, which is listed before Sunday, so days sort from
        /// Monday; 08:00-10:00 and 10:00-12:00 touch and merge in either input order, and rules
        /// inside another rule are absorbed.
        /// </summary>
        [Theory]
        [InlineData("Fri 19:00-07:00", "Friday 19:00-23:59:59 | Saturday 00:00-07:00")]
        [InlineData("Sun 22:00-06:00", "Monday 00:00-06:00 | Sunday 22:00-23:59:59")]
        [InlineData("Mon 08:00-10:00|Mon 09:00-11:00", "Monday 08:00-11:00")]
        [InlineData("Mon 10:00-12:00|Mon 08:00-10:00", "Monday 08:00-12:00")]
        [InlineData("Mon 08:00-12:00|Mon 09:00-10:00|Mon 11:00-11:30", "Monday 08:00-12:00")]
        public void OvernightRulesSplitAtMidnightAndOverlappingRulesMerge(string rules, string intervals)
        {
            // The service is built directly, so these cases run without a TestApp.
            var service = new RulesDataService();
            service.CameraRules[FrontDoor.CameraId] = rules.Split('|').Select(ParseRule).ToList();

            Assert.Equal(intervals, Intervals(service));
        }
    }
}
