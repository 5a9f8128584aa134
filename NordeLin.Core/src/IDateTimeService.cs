using System;

namespace NordeLin.Core
{
    /// <summary>
    /// The current date and time.
    /// </summary>
    public interface IDateTimeService
    {
        DateTime Now { get; }
        DateTime Today { get; }
        DateTime UtcNow { get; }
        double DifferenceBetweenDateAndCurrentDateInWeeks(DateTime date);
    }
}
