/*
 * Schedules Android local notifications as AlarmManager alarms and mirrors them in the info data
 * service, so they can be found by user info, cancelled, replaced in bulk and armed again after a
 * reboot. Scheduling builds a pending intent through NMNotificationHelper, sets an RTC wake-up
 * alarm and records the notification. Cancelling removes the record and cancels the matching
 * alarm. The bulk setter compares by Id: it cancels stored notifications whose Id is missing from
 * the new set, schedules those whose Id is not stored yet, and saves the merged list in one step.
 * One reentrant lock serializes these state changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Java.Lang;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;
using QuasaDex.Notifications.Core;
using QuasaDex.Notifications.Core.LocalNotifications;
using Boolean = Java.Lang.Boolean;
using Exception = System.Exception;

namespace QuasaDex.Notifications.Droid.LocalNotifications
{
	public class NMLocalNotificationService : INMLocalNotificationService
	{
		private const string Tag = "NMLocalNotificationService";

		private readonly Context _context;
		private readonly INMLocalNotificationInfoDataService _localNotificationInfoDataService;

		private NotificationManager _notificationManager;
		private AlarmManager _alarmManager;

		/// <summary>
		/// Serializes alarm and data-service changes. It is reentrant, so locked methods call each
		/// other safely.
		/// </summary>
		private readonly object _notificationStateLock = new object();

		public NMLocalNotificationService(IMvxAndroidGlobals globals, INMLocalNotificationInfoDataService localNotificationInfoDataService)
		{
			_context = globals.ApplicationContext;
			_localNotificationInfoDataService = localNotificationInfoDataService;
		}

		/// <summary>
		/// The system service is fetched on first use and then cached.
		/// </summary>
		private NotificationManager NotificationManager
		{
			get
			{
				if (_notificationManager == null)
				{
					_notificationManager = (NotificationManager) _context.GetSystemService(Context.NotificationService);
				}
				return _notificationManager;
			}
		}

		private AlarmManager AlarmManager
		{
			get
			{
				if (_alarmManager == null)
				{
					_alarmManager = (AlarmManager) _context.GetSystemService(Context.AlarmService);
				}
				return _alarmManager;
			}
		}

		public bool LocalNotificationsEnabled => true;

		public IList<NMLocalNotification> ScheduledNotifications
		{
			get
			{
				lock (_notificationStateLock)
				{
					return _localNotificationInfoDataService.GetPreviouslyScheduledNotifications();
				}
			}
			// Replaces the whole set through the Id-based comparison; throws when any notification
			// lacks an Id.
			set => SetLocalNotifications(value);
		}

		public Task<bool> RegisterForLocalNotifications()
		{
			// Completes with true right away; no permission request is made here.
			return Task.FromResult(true);
		}

		public Guid ScheduleLocalNotification(DateTime dateTime, string title, IDictionary<string, string> userInfo = null)
		{
			return ScheduleActionableLocalNotification(dateTime, title, null, userInfo);
		}

		public Guid ScheduleActionableLocalNotification(DateTime dateTime, string title, string categoryIdentifier, IDictionary<string, string> userInfo = null)
		{
			var notification = new NMLocalNotification
			{
				DateTime = dateTime,
				Title = title,
				CategoryIdentifier = categoryIdentifier,
				UserInfo = userInfo ?? new Dictionary<string, string>()
			};
			lock (_notificationStateLock)
			{
				return ScheduleLocalNotificationInternal(notification);
			}
		}

		public Guid ScheduleLocalNotification(NMLocalNotification localNotification)
		{
			lock (_notificationStateLock)
			{
				return ScheduleLocalNotificationInternal(localNotification);
			}
		}

		private Guid ScheduleLocalNotificationInternal(NMLocalNotification notification, bool scheduleWithoutSavingInDataService = false)
		{
			// A time that is not in the future is skipped: no alarm is set and nothing is
			// recorded, yet the Guid is still returned.
			if (ShouldLocalNotificationBeScheduled(notification))
			{
				long triggerAtMillis = GetTriggerAtMillis(notification.DateTime);
				PendingIntent pendingIntent = NMNotificationHelper.CreateShowNotificationPendingIntent(_context, notification.Guid, notification.Title, notification.Text, null, null, notification.CategoryIdentifier, NMNotificationType.LocalNotification, notification.UserInfo, triggerAtMillis, true);
				// From API 19 on, AlarmManager.Set may defer or batch alarms, so SetExact is used
				// to fire at the requested time.
				if ((int)Build.VERSION.SdkInt >= 19)
				{
					AlarmManager.SetExact(AlarmType.RtcWakeup, triggerAtMillis, pendingIntent);
				}
				else
				{
					AlarmManager.Set(AlarmType.RtcWakeup, triggerAtMillis, pendingIntent);
				}

				// The bulk and reboot paths pass true and save the whole list themselves
				// afterwards.
				if (!scheduleWithoutSavingInDataService)
				{
					_localNotificationInfoDataService.AddScheduledNotification(notification);
				}
			}

			return notification.Guid;
		}

		private bool ShouldLocalNotificationBeScheduled(NMLocalNotification notification)
		{
			// Both sides are in UTC, so Local and Utc DateTime kinds compare correctly.
			return notification.DateTime.ToUniversalTime() > DateTime.UtcNow;
		}

		private void SetLocalNotifications(IList<NMLocalNotification> notifications)
		{
			// Id is the key used to match new notifications against stored ones, so it must be
			// present on each.
			if (notifications.Any(x => string.IsNullOrEmpty(x.Id)))
			{
				throw new ArgumentException("Bulk setting notifications requires the Id property of each notification object to be set", nameof(notifications));
			}

			lock (_notificationStateLock)
			{
				// First, clear all pending notifications not contained in here
				var remainingNotifications = ScheduledNotifications.ToList();

				// Cancel all necessary notifications without saving the changes right away
				var guidsOfCancelledNotifications = CancelAllLocalNotificationsNotContainedInWithoutSavingInDataService(notifications);

				// Remove the cancelled notifications from the list
				remainingNotifications.RemoveAll(x => guidsOfCancelledNotifications.Contains(x.Guid));

				// Now add the notifications that are not scheduled yet
				var newOrUpdatedNotifications = new List<NMLocalNotification>();
				foreach (var notification in notifications)
				{
					// A notification whose Id is already stored keeps its stored entry and alarm,
					// even if other fields differ. For example, with Ids A and B stored and A and
					// C passed in, B is cancelled, A is left alone and only C is scheduled.
					if (!remainingNotifications.Any(x => string.Equals(x.Id, notification.Id)))
					{
						// Insert a new notification
						// No need to remove any scheduled notification from here because they are already canceled
						ScheduleLocalNotificationInternal(notification, true);
						newOrUpdatedNotifications.Add(notification);
					}
				}

				remainingNotifications.AddRange(newOrUpdatedNotifications);

				// One immediate write replaces any per-item delayed saves.
				_localNotificationInfoDataService.SetScheduledNotifications(remainingNotifications);
			}
		}

		private long GetTriggerAtMillis(DateTime fireDateTime)
		{
			// The delay until the fire time is added to Java's clock in milliseconds since the
			// epoch, the time base RTC alarms use. For example, a notification due in 90 s gives
			// CurrentTimeMillis() + 90000.
			TimeSpan timeSpan = fireDateTime.ToUniversalTime().Subtract(DateTime.UtcNow);
			double totalMilliseconds = timeSpan.TotalMilliseconds;
			return JavaSystem.CurrentTimeMillis() + (long)totalMilliseconds;
		}

		public void CancelScheduledLocalNotification(Guid guid)
		{
			var guidsList = new List<Guid>();
			guidsList.Add(guid);
			CancelScheduledLocalNotifications(guidsList);
		}

		public void CancelScheduledLocalNotifications(IList<Guid> guids)
		{
			lock (_notificationStateLock)
			{
				CancelScheduledLocalNotifications(guids, false);
			}
		}

		/// <summary>
		/// With the flag set, only the alarms are cancelled and the caller updates the data service
		/// itself.
		/// </summary>
		public void CancelScheduledLocalNotifications(IList<Guid> guids, bool cancelNotificationsWithoutSavingInDataService)
		{
			if (!cancelNotificationsWithoutSavingInDataService)
			{
				_localNotificationInfoDataService.RemoveScheduledNotifications(guids);
			}

			foreach (var guid in guids)
			{
				// Guid.Empty is skipped.
				if (guid.Equals(Guid.Empty))
				{
					// Do not try to cancel anything in this case
					continue;
				}

				try
				{
					// A pending intent built for the Guid so that AlarmManager.Cancel can find the
					// alarm with a matching intent.
					PendingIntent pi = NMNotificationHelper.CreateCancelShowNotificationPendingIntent(_context, guid);
					AlarmManager.Cancel(pi);
				}
				catch (Exception ex)
				{
					// Each failure is logged, so the remaining Guids are still cancelled.
					Mvx.Error("Error while cancelling local notification for guid: {0}: {1}", guid, ex);
				}
			}
		}

		public void CancelScheduledLocalNotification(string key, string value = null)
		{
			// The lookup returns its own list, so records removed during the loop do not disturb
			// the iteration; each match is then removed and cancelled separately.
			foreach (var guid in FindLocalNotificationsWithUserInfo(key, value))
			{
				CancelScheduledLocalNotification(guid);
			}
		}

		public void CancelAllScheduledLocalNotifications()
		{
			// An empty set keeps nothing, so the bulk setter cancels every stored notification and
			// saves an empty list.
			ScheduledNotifications = new List<NMLocalNotification>();
		}
		
		private IList<Guid> CancelAllLocalNotificationsNotContainedInWithoutSavingInDataService(IList<NMLocalNotification> notificationsToKeepScheduled)
		{
			var guidsToCancel = new List<Guid>();
			
			// Cancel those not part of notifications to keep scheduled
			foreach (var notification in ScheduledNotifications)
			{
				// Stored notifications are matched by Id against the set to keep; those without a
				// match are cancelled.
				if (!notificationsToKeepScheduled.Any(x => string.Equals(notification.Id, x.Id)))
				{
					guidsToCancel.Add(notification.Guid);
				}
			}
			
			// Cancel them

			lock (_notificationStateLock)
			{
				CancelScheduledLocalNotifications(guidsToCancel, true);
			}

			return guidsToCancel;
		}

		public bool ExistsNotificationWithUserInfo(string key, string value = null)
		{
			return FindLocalNotificationsWithUserInfo(key, value).Count != 0;
		}

		private IList<Guid> FindLocalNotificationsWithUserInfo(string key, string value = null)
		{
			lock (_notificationStateLock)
			{
				return _localNotificationInfoDataService.FindScheduledNotificationsByUserInfo(key, value);
			}
		}

		public void RemoveNotificationsFromNotificationCenter()
		{
			// Clears only notifications already shown; scheduled alarms remain.
			NotificationManager.CancelAll();
		}

		public void InitializeAlarmManagerNotificationsAndScheduledNotificationsAfterReboot()
		{
			lock (_notificationStateLock)
			{
				// All still scheduled notifications need to be requeued again, because all scheduled 
				// alarms are lost after a device reboot

				var notificationsToScheduleAgain = ScheduledNotifications.Where(x => ShouldLocalNotificationBeScheduled(x)).ToList();
				// No need to cancel any alarms, because they are lost when the device is rebooted
				foreach (var notification in notificationsToScheduleAgain)
				{
					// Reschedule previously scheduled notifications, but do not save them after rescheduling because we do that after the loop
					ScheduleLocalNotificationInternal(notification, true);
				}

				_localNotificationInfoDataService.SetScheduledNotifications(notificationsToScheduleAgain);
			}
		}
	}
}
