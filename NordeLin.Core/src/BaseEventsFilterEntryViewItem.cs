using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    /// <summary>
    /// Base of the rows of the events filter; a tap runs ViewItemClickedCommand with the row
    /// itself as parameter.
    /// </summary>
    public abstract class BaseEventsFilterEntryViewItem : IViewItem
    {
        public bool IsSelected { get; set; }

        public IMvxCommand ViewItemClickedCommand { get; set; }
    }
}
