using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    /// <summary>
    /// Base of the rows of a camera's notification settings.
    /// </summary>
    public abstract class AbstractCameraNotificationViewItem : MvxNotifyPropertyChanged, IViewItem
    {
    }
}
