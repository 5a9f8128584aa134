using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform;

namespace NordeLin.Core
{
	/// <summary>
	/// Data service for handling camera rules.
	/// </summary>
	public class RulesDataService : IRulesDataService
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RulesDataService"/> class.
		/// </summary>
		public RulesDataService()
		{
			// Keyed by camera id; starts empty, so lookups return null until rules are stored.
			CameraRules = new Dictionary<string, IList<Rule>>();
		}

		#region IRulesDataService impementation

		public IDictionary<string, IList<Rule>> CameraRules { get; set; }

		/// <summary>
		/// Gets a specific rule for a camera.
		/// </summary>
		/// <param name="camera">Camera.</param>
		/// <param name="ruleId">The rule identifier.</param>
		/// <returns>The rule.</returns>
		public Rule GetRule(Camera camera, string ruleId)
		{
			var rules = GetRulesForCamera(camera);

			// Null when the camera is unknown or no rule has this id; with duplicate ids the first
			// match is returned.
			return rules?.FirstOrDefault(r => r.RuleId == ruleId);
		}

		/// <summary>
		/// Gets all rules for a camera.
		/// </summary>
		/// <param name="camera">Cameras.</param>
		/// <returns>All rules for the camera.</returns>
		public IList<Rule> GetRulesForCamera(Camera camera)
		{
			IList<Rule> rules;

			if (CameraRules.TryGetValue(camera.CameraId, out rules))
			{
				return rules;
			}

			// Null, not an empty list, for a camera with no entry.
			return null;
		}

		/// <summary>
		/// Helper method to calculate original rule patterns in representation identical to XML Calendar:
		/// Based on a list of rules, this method calculates a list of intervals (ON/OFF) for every weekday the rule is defined for.
		/// </summary>
		/// <returns>The list of intervals.</returns>
		/// <param name="camera">Camera.</param>
		/// <param name="onlyActiveRules">Evaluates only active rules for calculating the intervals.</param>
		public List<RuleTimeInterval> GetRulesSortedByDay(Camera camera, bool onlyActiveRules = false)
		{
			IList<Rule> listOfRules = new List<Rule>();
			List<RuleTimeInterval> listOfIntervals = new List<RuleTimeInterval>();

			// Get rules for camera:
			if (this.CameraRules.Keys.Contains(camera.CameraId))
			{
				foreach (Rule rule in this.CameraRules[camera.CameraId])
				{
					if (!onlyActiveRules || rule.IsActive)
					{
						listOfRules.Add(rule);
					}
				}
			}
			else
			{
				// An unknown camera gives an empty list; a known camera whose rules are all
				// filtered out also ends with an empty list, because no times are produced.
				return listOfIntervals; // early exit if no rules
			}

			// Create a list that will hold the resulting rules for each weekday:
			List<RuleGroup> ruleGroups = new List<RuleGroup>
			{
				new RuleGroup(DayOfWeek.Monday), 
				new RuleGroup(DayOfWeek.Tuesday),
				new RuleGroup(DayOfWeek.Wednesday),
				new RuleGroup(DayOfWeek.Thursday),
				new RuleGroup(DayOfWeek.Friday),
				new RuleGroup(DayOfWeek.Saturday),
				new RuleGroup(DayOfWeek.Sunday)
			};

			// Process rules:
			// This is a list for holding all rules that reach into the subsequent day because they are day overlapping rules
			// For example a rule that is set from Friday 17:00 to Saturday 2:00 will be divided this way:
			// first: friday 17:00 to 23:59:59
			// second: saturday 2:00 to sunday 00:00:00
			// this second rule is not added directly to the sunday rules, but this temporary list of rules because one rule per day (monday-sunday) will miss if
			// the overlapping rule remains in the sunday rule group.
			// Instead, as a last step in the foreach loop below, we add all these overlapping rules to the corresponding rule group.
			List<Rule> overlappingRuleList = new List<Rule>();

			foreach (Rule rule in listOfRules)
			{
				TimeOfDay ruleStartTime = rule.StartTime;
				TimeOfDay ruleEndTime = rule.EndTime;

				foreach (RuleGroup ruleGroup in ruleGroups)
				{
					// add rule to all relevant weekdays:
					if (rule.Weekdays.Contains(ruleGroup.Key))
					{
						// SPECIAL CASE:
						// create two rules if start-time is later than end-time (e.g. 19:00 to 07:00)
						Rule newRule = new Rule();

						// Equal start and end times are not treated as overnight, so such a rule
						// stays within one day.
						if (ruleEndTime.CompareTo(ruleStartTime) < 0)
						{
							// first part from start-time to 23:59:59:
							newRule.EndTime = new TimeOfDay(23, 59, 59);
						}
						else
						{
							newRule.EndTime = rule.EndTime;
						}

						newRule.StartTime = rule.StartTime;
						// The split part shares the original Weekdays list, not a copy.
						newRule.Weekdays = rule.Weekdays;

						ruleGroup.Add(newRule);
					}
				}

				// SPECIAL CASE - PART 2:
				// also create rule that starts the day after at 00:00 and ends at rule's end-time if start > end.
				// This makes it overlap two days and this overlapping part is later added to the correct day (monday to sunday)
				if (ruleEndTime.CompareTo(ruleStartTime) < 0)
				{
					// second part from 00:00 to end time of the day after of all weekdays
					Rule newRule = new Rule();
					// The after-midnight part of an overnight rule, e.g. 19:00-07:00 on Friday
					// gives 00:00-07:00 on Saturday.
					newRule.StartTime = new TimeOfDay(0, 0, 0);
					newRule.EndTime = rule.EndTime;
					newRule.Weekdays = new List<DayOfWeek>();

					foreach (DayOfWeek weekday in rule.Weekdays)
					{
						// DayOfWeek numbers Sunday as 0, so Saturday (6) wraps to Sunday (0).
						int nextWeekday = ((int)weekday + 1) % 7;
						newRule.Weekdays.Add((DayOfWeek)nextWeekday);
					}

					overlappingRuleList.Add(newRule);
				}
			}

			// Added only after every rule is split, so each day's group gets both its own rules
			// and the spill-over from the day before.
			foreach (Rule rule in overlappingRuleList)
			{
				foreach (RuleGroup ruleGroup in ruleGroups)
				{
					// add rule to all relevant weekdays:
					if (rule.Weekdays.Contains(ruleGroup.Key))
					{
						ruleGroup.Add(rule);
					}
				}
			}

			// Flatten rule groups to sorted times of day:
			var timesOfDay = new List<RuleGroup.Time>();

			foreach (RuleGroup ruleGroup in ruleGroups)
			{
				// Groups run Monday to Sunday, so the flattened times follow that day order, with
				// each day sorted by start time.
				timesOfDay.AddRange(ruleGroup.StartEndTimesSortedByStartTime());
			}

			// no timesOfDay if no rules:
			if (timesOfDay.Count > 0)
			{
				// convert this flattened array of rule times into ({weekday}{on/off}{time}) triples of weekdays, on/off states and times,
				// e.g. (Monday 8:00), (Monday 9:00), (Monday 10:00), (Tuesday 8:00), (Tuesday 9:00), (Tuesday 10:00):
				bool isOn = false; // initially there is no rule in monday
				int openRules = 0;
				RuleTimeInterval ruleTimeInterval = null;

				foreach (RuleGroup.Time time in timesOfDay)
				{
					if (ruleTimeInterval == null)
					{
						ruleTimeInterval = new RuleTimeInterval { Weekday = time.Weekday };
					}

					// While on, further start times are counted, so overlapping rules merge into
					// one interval that ends with the last of them.
					if (isOn)
					{
						// next time must either be a start-time of the same rule (overlapping rules are united), or an end-time, in any order

						// end-time of current rule ?
						if (time.IsOn)
							openRules++;
						else if (--openRules == 0)
						{
							isOn = false;

							// did this end-time happen during the current weekday?
							if (time.Weekday == ruleTimeInterval.Weekday)
							{
								// The interval closes on the day where it started.
								ruleTimeInterval.OffTime = time.Value;
								listOfIntervals.Add(ruleTimeInterval);
								ruleTimeInterval = null;
							}
							else
							{
								// if not, we need to create a zero-rule from this day to each next day that doesn't have a rule yet
								for (var firstDayWithoutRule = ruleTimeInterval.Weekday + 1; firstDayWithoutRule <= time.Weekday; firstDayWithoutRule++)
								{
									listOfIntervals.Add(ruleTimeInterval);
									ruleTimeInterval = new RuleTimeInterval { Weekday = firstDayWithoutRule };
								}
							}
						}
					}
					else
					{
						// current time is either the start-time of a rule, or an end-time of an overlapping rule:
						if (time.IsOn)
						{
							// start of rule:
							ruleTimeInterval.OnTime = time.Value;
							isOn = true;
							openRules = 1;
						}
						else
						{
							// an overlapping or a stray end-time of a day
							// Overlapping rules are getting generated.
							// Filtering this out and using the latest ontime to get the best offtime.
							if (listOfIntervals.Count > 0)
							{
								var lastRule = listOfIntervals.Last();
								// An end time with no open interval can only extend the last saved
								// interval, never shorten it.
								if (time.Value > lastRule.OffTime)
									lastRule.OffTime = time.Value;
							}
							// Drops any interval that was opened for this day but never got an
							// OnTime.
							ruleTimeInterval = null;
						}
					}
				}

				// We've iterated through all rule times. If current rule time interval is not null, we have to add it:
				if (ruleTimeInterval != null)
				{
					// The last interval, still open or never started, is saved without an OffTime.
					listOfIntervals.Add(ruleTimeInterval);

					// if we still have rules (i.e. end date has not been found yet), add this rule to all remaning days and a zero rule for sunday:
					if (isOn)
					{
						// For all remaining days this rule is on.
						for (var day = ruleTimeInterval.Weekday + 1; day <= DayOfWeek.Saturday; day++)
						{
							listOfIntervals.Add(new RuleTimeInterval { Weekday = day });
						}

						// Add a stop for Sunday.
						listOfIntervals.Add(new RuleTimeInterval { Weekday = DayOfWeek.Sunday });
					}
				}
			}

			return listOfIntervals;
		}
		#endregion
	}
}
