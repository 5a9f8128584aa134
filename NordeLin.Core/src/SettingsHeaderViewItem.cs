/*
 * Settings header item that only adds a distinct type to SettingsEntryViewItem.
 */
namespace NordeLin.Core
{
    public class SettingsHeaderViewItem : SettingsEntryViewItem
    {
    }
}
