/*
 * Friend detail row that pairs a title with an end time value.
 */
using System;
using NordeLin.Core;

namespace NordeLin.Core
{
	public class FriendDetailTimeViewItem : IViewItem
	{
		public string Title { get; set; }

		public DateTime EndTime { get; set; }
	}
}
