/*
 * Keeps an in-memory list of scheduled local notifications and persists it as JSON in user
 * preferences under a single key. The constructor loads the list once. SetScheduledNotifications
 * writes at once and drops any pending delayed save. Add and remove change the list under a lock
 * and request a save one second later, and each new request cancels the previous one, so a burst
 * of changes ends in a single write. Reads return copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Boolean = Java.Lang.Boolean;
using Exception = System.Exception;
using Newtonsoft.Json;
using QuasaDex.Data.Core.UserPreferences;
using QuasaDex.Misc.Core.Logging;
using QuasaDex.Notifications.Core.LocalNotifications;

namespace QuasaDex.Notifications.Droid.LocalNotifications
{
	public class NMLocalNotificationInfoDataService : INMLocalNotificationInfoDataService
	{
		private const string Tag = "NMLocalNotificationInfoDataService";

		private const string PreferencesScheduledNotificationKey = "QuasaDexScheduledLocalNotifications";

		private readonly INMUserPreferencesService _userPreferencesService;
		/// <summary>
		/// Token of the pending delayed save; it is replaced on every add or remove and set to null
		/// by SetScheduledNotifications.
		/// </summary>
		private CancellationTokenSource _delaySaveCancellationTokenSource;

		/// <summary>
		/// Guards _notifications and each write of it. C# locks are reentrant, so
		/// AddScheduledNotification can call the locked private remove while already holding this
		/// lock.
		/// </summary>
		private object _notificationsLock = new object();
		private List<NMLocalNotification> _notifications = new List<NMLocalNotification>();

		public NMLocalNotificationInfoDataService(INMUserPreferencesService userPreferencesService)
		{
			_userPreferencesService = userPreferencesService;

			LoadNotifications();
		}
		
		public void SetScheduledNotifications(IList<NMLocalNotification> notifications)
		{
			lock (_notificationsLock)
			{
				// The immediate save below writes the current list, so a queued delayed save is no
				// longer needed.
				if (_delaySaveCancellationTokenSource != null)
				{
					_delaySaveCancellationTokenSource.Cancel();
					_delaySaveCancellationTokenSource = null;
				}
				
				// A copy, so later changes to the caller's list do not alter the stored state.
				_notifications = new List<NMLocalNotification>(notifications);
				SaveNotifications();
			}
		}

		public void AddScheduledNotification(NMLocalNotification notification)
		{
			lock (_notificationsLock)
			{
				// Removing the same Guid first keeps Guids unique, so adding a Guid again replaces
				// its entry instead of duplicating it. The save is suppressed here so that only
				// one delayed save is queued below.
				RemoveScheduledNotification(new List<Guid> { notification.Guid }, saveNotificationsWhenDone: false);
				_notifications.Add(notification);
				SaveNotificationsDelayed();
			}
		}
		
		public IList<NMLocalNotification> GetPreviouslyScheduledNotifications()
		{
			// A copy lets callers enumerate or modify the result without touching the stored list.
			return new List<NMLocalNotification>(_notifications);
		}

		public void RemoveScheduledNotification(Guid guid)
		{
			RemoveScheduledNotification(new List<Guid> { guid });
		}

		public void RemoveScheduledNotifications(IList<Guid> guids)
		{
			RemoveScheduledNotification(guids);
		}

		private void RemoveScheduledNotification(IList<Guid> guids, bool saveNotificationsWhenDone = true)
		{
			lock (_notificationsLock)
			{
				// Builds a new list instead of removing in place; an empty guids list keeps every
				// entry.
				_notifications = _notifications.Where(x => !guids.Contains(x.Guid)).ToList();

				if (saveNotificationsWhenDone)
				{
					SaveNotificationsDelayed();
				}
			}
		}

		public IList<Guid> FindScheduledNotificationsByUserInfo(string key, string value = null)
		{
			lock (_notificationsLock)
			{
				var result = new List<Guid>();
				
				foreach (var notification in _notifications)
				{
					if (notification.UserInfo != null)
					{
						foreach (var userInfo in notification.UserInfo)
						{
							if (userInfo.Key.Equals(key))
							{
								// A null value matches any entry with the key. For example, key
								// "type" with value null finds every notification that has a
								// "type" entry, whatever its value.
								if (value == null || userInfo.Value.Equals(value))
								{
									result.Add(notification.Guid);
								}
							}
						}
					}
				}
				
				return result;
			}
		}

		private void LoadNotifications()
		{
			var serializedNotifications = _userPreferencesService.GetString(PreferencesScheduledNotificationKey);
			// When nothing has been stored yet, the list stays empty.
			if (!string.IsNullOrEmpty(serializedNotifications))
			{
				lock (_notificationsLock)
				{
					_notifications = JsonConvert.DeserializeObject<List<NMLocalNotification>>(serializedNotifications);
				}
			}
		}

		private void SaveNotificationsDelayed()
		{
			// Cancelling the previous token makes its Task.Delay throw OperationCanceledException,
			// so only the latest request writes. For example, three adds within one second lead to
			// one write about a second after the last add.
			if (_delaySaveCancellationTokenSource != null)
			{
				_delaySaveCancellationTokenSource.Cancel();
			}

			_delaySaveCancellationTokenSource = new CancellationTokenSource();
			SaveNotificationsDelayedAsync(_delaySaveCancellationTokenSource.Token);
		}
		
		private async Task SaveNotificationsDelayedAsync(CancellationToken cancellationToken)
		{
			// Use different synchronization context to not block when in another thread in background, e.g. when the
			// app is closed and notifications are scheduled to run.
			try
			{
				await Task.Delay(1000, cancellationToken).ConfigureAwait(false);
				// The save runs on the thread pool and takes the lock itself, so it writes the
				// list as it stands when the delay ends.
				await Task.Run(() => SaveNotifications());

			}
			catch (OperationCanceledException)
			{
				// Nop
			}
			catch (Exception ex)
			{
				// Nothing awaits this task, so failures are logged here instead of being rethrown.
				NMLog.Log(Tag, "Exception occurred saving local notification info: {0}", ex);
			}
		}

		private void SaveNotifications()
		{
			lock (_notificationsLock)
			{
				// Serializing under the lock keeps another thread from swapping the list during
				// the write.
				var serializedNotifications = JsonConvert.SerializeObject(_notifications);
				_userPreferencesService.PutString(PreferencesScheduledNotificationKey, serializedNotifications);
				NMLog.Log(Tag, "local notification info saved. number of notifications: {0}", _notifications.Count);
			}
		}
	}
}
