/*
 * Describes one events filter option: its category, id, display title and whether it is selected.
 * The id and title are fixed at construction, while the category and the selection can change
 * later.
 */
namespace NordeLin.Core
{
    public class EventsFilter
    {
        public EventsFilter (EventsFilterCategory category, EventsFilterId filterId, string title = "", bool isSelected = false)
        {
            Category = category;
            FilterId = filterId;
            Title = title;
            IsSelected = isSelected;
        }

        public EventsFilterCategory Category { get; set; }

        public EventsFilterId FilterId { get; private set; }

        public string Title { get; private set; }

        public bool IsSelected { get; set; }
    }
}
