namespace NordeLin.Core
{
    /// <summary>
    /// Editing what a friend may do with a shared camera; its rows are switch or time items.
    /// </summary>
    public class EditSharingRightsViewModel : RALRAREXViewModel
    {
        public class EditSharingItem
        {
        }

        public class SwitchSharingItem : EditSharingItem
        {
        }

        public class TimeSharingItem : EditSharingItem
        {
        }
    }
}
