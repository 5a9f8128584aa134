using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    /// <summary>
    /// An event row, made from the event, its camera and the commands of the row.
    /// </summary>
    public abstract class AbstractEventViewItem : IViewItem
    {
        protected AbstractEventViewItem(Event evt, Camera camera, IMvxCommand toggleIsSeenCommand, IMvxCommand toggleIsFavoriteCommand, IMvxCommand deleteCommand, bool isSelected)
        {
        }
    }
}
