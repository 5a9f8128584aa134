using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    /// <summary>
    /// An event row: the event, its camera and the commands of the row.
    /// </summary>
    public abstract class AbstractEventViewItem : IViewItem
    {
        protected AbstractEventViewItem(Event evt, Camera camera, IMvxCommand toggleIsSeenCommand, IMvxCommand toggleIsFavoriteCommand, IMvxCommand deleteCommand, bool isSelected)
        {
            Event = evt;
            Camera = camera;
            ToggleIsSeenCommand = toggleIsSeenCommand;
            ToggleIsFavoriteCommand = toggleIsFavoriteCommand;
            DeleteCommand = deleteCommand;
            IsSelected = isSelected;
        }

        public Event Event { get; set; }
        public Camera Camera { get; set; }
        public IMvxCommand ToggleIsSeenCommand { get; }
        public IMvxCommand ToggleIsFavoriteCommand { get; }
        public IMvxCommand DeleteCommand { get; }
        public bool IsSelected { get; set; }
    }
}
