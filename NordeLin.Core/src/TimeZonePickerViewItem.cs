/*
 * Time zone picker row with lists of names and offsets, the selected index and a command for the
 * selection.
 */
using System.Collections.Generic;
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class TimeZonePickerViewItem : CameraSettingsEntryViewItem
	{
		public IList<string> TimeZoneNameList  { get; set; }
		public IList<string> TimeZoneOffsetList  { get; set; }
		public int SelectedTimeZoneIndex { get; set; }
		public IMvxCommand TimeZoneSelectedCommand  { get; set; }

	}
}
