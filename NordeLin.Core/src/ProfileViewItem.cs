using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    /// <summary>
    /// Base of the rows of the user profile, each editing one value of type T.
    /// </summary>
    public abstract class ProfileViewItem<T> : MvxNotifyPropertyChanged, IViewItem
    {
    }
}
