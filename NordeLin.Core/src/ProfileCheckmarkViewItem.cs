/*
 * Profile item typed to bool, with a settable command for when editing ends.
 */
using MvvmCross.Core.ViewModels;
namespace NordeLin.Core
{
    public class ProfileCheckmarkViewItem : ProfileViewItem<bool>
    {
        public IMvxCommand EditingEndedCommand { get; set; }
    }
}
