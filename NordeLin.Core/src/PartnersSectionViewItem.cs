/*
 * Partner list header and footer items, plus a section item.
 */
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class PartnerFooterViewItem : IViewItem
	{
		public string Title { get; set; }
		public bool ShouldDisplayInfoImage { get; set; }
		public string TextColor { get; set; }
	}

	public class PartnerHeaderViewItem : IViewItem
	{
		public string Title { get; set; }
	}

	/// <summary>
	/// Adds only the change notification inherited from MvxNotifyPropertyChanged and has no members
	/// of its own.
	/// </summary>
	public class PartnerSectionViewItem : MvxNotifyPropertyChanged, IViewItem
	{
		
	}
}
