/*
 * List row that bundles a rule with commands to set its active state, edit it and delete it.
 */
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class RuleSectionListViewItem : MvxNotifyPropertyChanged, IViewItem
	{
		public Rule Rule { get; set; }
		public IMvxCommand SetRuleActiveStateCommand { get; set; }
		public IMvxCommand EditRuleCommand { get; set; }
		/// <summary>
		/// Worked out on each read, so a null rule or an active rule gives false.
		/// </summary>
		public bool CanRuleBeDeleted{
			get{
				return this.Rule != null && !this.Rule.IsActive;
			}
		}
		public IMvxCommand DeleteRuleCommand { get; set; }

	}
}
