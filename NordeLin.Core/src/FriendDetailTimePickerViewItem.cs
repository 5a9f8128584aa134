/*
 * Holds the end time, its lower bound and a change command for a friend detail time picker.
 */
using System;
using NordeLin.Core;
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class FriendDetailTimePickerViewItem : IViewItem
	{
		public DateTime MinimumTime { get; set; }

		public DateTime EndTime { get; set; }

		public IMvxCommand ChangeEndTimeCommand { get; set; }
	}
}
