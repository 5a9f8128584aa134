/*
 * Declares two enums, EventsFilterCategory and EventsFilterId, neither of which has named members.
 */
namespace NordeLin.Core
{
    public enum EventsFilterCategory
    {
    }

    public enum EventsFilterId
    {
    }
}
