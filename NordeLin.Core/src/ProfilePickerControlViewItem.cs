/*
 * Profile item typed to string, with a command that toggles picker visibility.
 */
using MvvmCross.Core.ViewModels;
namespace NordeLin.Core
{
    public class ProfilePickerControlViewItem : ProfileViewItem<string>
    {
        public IMvxCommand TogglePickerVisibilityCommand { get; set; }
    }
}
