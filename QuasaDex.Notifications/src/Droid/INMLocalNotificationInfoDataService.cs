/*
 * Contract for storing the list of scheduled local notifications: replace all, add one, read the
 * list, remove by Guid, and find Guids whose user info has a key, optionally with a given value.
 */
using System;
using System.Collections.Generic;
using QuasaDex.Notifications.Core.LocalNotifications;

namespace QuasaDex.Notifications.Droid
{
	public interface INMLocalNotificationInfoDataService
	{
		void SetScheduledNotifications(IList<NMLocalNotification> notifications);
		void AddScheduledNotification(NMLocalNotification notification);
		IList<NMLocalNotification> GetPreviouslyScheduledNotifications();
		void RemoveScheduledNotification(Guid guid);
		void RemoveScheduledNotifications(IList<Guid> guids);
		IList<Guid> FindScheduledNotificationsByUserInfo(string key, string value = null);
	}
}
