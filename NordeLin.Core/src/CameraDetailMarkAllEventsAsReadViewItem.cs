/*
 * Pairs a settable display title with a settable command as a view item.
 */
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    public class CameraDetailMarkAllEventsAsReadViewItem : IViewItem
    {
        public string Title { get; set; }
        public IMvxCommand MarkAllEventsAsReadCommand { get; set; }
    }
}
