/*
 * Produces a short, localized label for a weekday by taking a prefix of the full day name from the
 * string resources. If the resource is missing, or the requested length is longer than the name,
 * it returns an empty string rather than throwing.
 */
using System;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    public static class DayOfWeekExtensions
    {
        public static string ToAbbreviationString(this DayOfWeek dayOfWeek, int abbreviationLength)
        {
            string fullDayName;

            switch (dayOfWeek)
            {
                case DayOfWeek.Saturday:
                    fullDayName = NMResources.GetString("week_day_saturday");
                    break;
                
                case DayOfWeek.Sunday:
                    fullDayName = NMResources.GetString("week_day_sunday");
                    break;
                
                case DayOfWeek.Monday:
                    fullDayName = NMResources.GetString("week_day_monday");
                    break;
                
                case DayOfWeek.Tuesday:
                    fullDayName = NMResources.GetString("week_day_tuesday");
                    break;
                
                case DayOfWeek.Wednesday:
                    fullDayName = NMResources.GetString("week_day_wednesday");
                    break;
                
                case DayOfWeek.Thursday:
                    fullDayName = NMResources.GetString("week_day_thursday");
                    break;

                // Friday is handled by the default branch, which also catches any value outside
                // the defined DayOfWeek members.
                default:
                    fullDayName = NMResources.GetString("week_day_friday");
                    break;
            }

            // A missing or empty resource gives an empty label instead of letting Substring fail.
            if (string.IsNullOrEmpty(fullDayName))
            {
                return "";
            }

            try
            {
                // Takes the first abbreviationLength characters, so a six-letter name with length
                // 3 gives its first three letters.
                return fullDayName.Substring(0, abbreviationLength);
            }
            catch (ArgumentOutOfRangeException)
            {
                return "";
            }
        }
    }
}
