/*
 * View item holding a subscribed camera's name and location as strings.
 */
namespace NordeLin.Core
{
    public class SubscribedCameraViewItem : IViewItem
    {
        public string Name { get; set; }

        public string Location { get; set; }
    }
}
