/*
 * Help settings entry that pairs a title with its click command.
 */
using NordeLin.Core;
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class HelpSettingsEntryViewItem
	{
		public string Title { get; set; }

		public IMvxCommand ClickCommand { get; set; }
	}
}
