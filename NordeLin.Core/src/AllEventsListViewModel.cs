namespace NordeLin.Core
{
    /// <summary>
    /// The list of all events of the user's cameras.
    /// </summary>
    public class AllEventsListViewModel : RALRAREXViewModel
    {
    }
}
