// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Device = Android.Host.AndroidDevice;

namespace Android.App
{
    [Flags]
    public enum PendingIntentFlags
    {
        Mutable = 0x2000000,
        Immutable = 0x4000000,
        UpdateCurrent = 0x8000000,
    }

    /// <summary>Keeps its intent; asking again for an equal one (same kind, request code and intent) gives the same token.</summary>
    public sealed partial class PendingIntent : Java.Lang.Object, IParcelable
    {
        internal enum Kind { Activity, Broadcast, Service }

        readonly Kind _kind;
        readonly int _requestCode;

        PendingIntent(Kind kind, int requestCode, Intent intent)
        {
            _kind = kind;
            _requestCode = requestCode;
            Intent = intent;
        }

        public Intent Intent { get; private set; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => Get(Kind.Activity, requestCode, intent, flags);
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => Get(Kind.Broadcast, requestCode, intent, flags);
        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => Get(Kind.Service, requestCode, intent, flags);

        static PendingIntent Get(Kind kind, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            var all = Device.Require().PendingIntents;
            lock (all)
            {
                var existing = all.FirstOrDefault(p => p._kind == kind && p._requestCode == requestCode && p.Intent.FilterEquals(intent));
                if (existing != null)
                {
                    if (flags.HasFlag(PendingIntentFlags.UpdateCurrent)) existing.Intent = new Intent(intent);
                    return existing;
                }
                var created = new PendingIntent(kind, requestCode, new Intent(intent));
                all.Add(created);
                return created;
            }
        }

        public void Send() => Send(null, 0, null);

        public void Send(Context context, int code, Intent intent)
        {
            var device = Device.Require();
            var i = new Intent(Intent);
            i.FillIn(intent);
            switch (_kind)
            {
                case Kind.Activity: device.StartActivity(i.AddFlags(ActivityFlags.NewTask), null, -1); break;
                case Kind.Broadcast: device.Post(() => device.DeliverBroadcast(i)); break;
                case Kind.Service: device.StartService(i); break;
            }
        }

        public override string ToString() => $"PendingIntent {_kind} #{_requestCode} {Intent}";
    }

    public partial class Notification : Java.Lang.Object, IParcelable { }

    /// <summary>Keeps the notifications posted, by id.</summary>
    public partial class NotificationManager : Java.Lang.Object
    {
        internal NotificationManager() { }
        public IDictionary<int, Notification> Posted { get; } = new SortedDictionary<int, Notification>();
        public void Notify(int id, Notification notification) { lock (Posted) Posted[id] = notification; }
        public void CancelAll() { lock (Posted) Posted.Clear(); }
    }

    public enum AlarmType
    {
        RtcWakeup = 0,
    }

    /// <summary>Keeps the alarms set (a public list); the host fires them when asked.</summary>
    public partial class AlarmManager : Java.Lang.Object
    {
        public sealed partial record Alarm(AlarmType Type, long TriggerAtMillis, PendingIntent Operation);

        internal AlarmManager() { }
        public List<Alarm> Alarms { get; } = new List<Alarm>();

        /// <summary>
        /// Treated as exact here, whereas Android may defer alarms set this way and batch them with
        /// others.
        /// </summary>
        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation) => SetExact(type, triggerAtMillis, operation);

        public void SetExact(AlarmType type, long triggerAtMillis, PendingIntent operation)
        {
            lock (Alarms)
            {
                Alarms.RemoveAll(a => a.Operation == operation);
                Alarms.Add(new Alarm(type, triggerAtMillis, operation));
            }
        }

        public void Cancel(PendingIntent operation)
        {
            lock (Alarms) Alarms.RemoveAll(a => a.Operation == operation);
        }
    }

    public enum StartCommandResult
    {
        NotSticky = 2,
    }

    [Flags]
    public enum StartCommandFlags
    {
        None = 0,
    }

    /// <summary>Started by the device from an Intent: one instance per class, kept running.</summary>
    public abstract partial class Service : ContextWrapper
    {
        protected Service() : base(null) { }

        internal int LastStartId;

        public virtual void OnCreate() { }
        /// <summary>
        /// Defaults to NotSticky here; Android's Service returns a sticky result by default.
        /// </summary>
        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.NotSticky;
        public virtual void OnDestroy() { }
    }
}
